-- No schema change from 1.6.0.10 to 1.6.0.11.
SELECT COUNT(*) FROM Version;
