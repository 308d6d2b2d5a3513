-- No schema change from 1.4.0.10 to 1.4.0.11.
SELECT COUNT(*) FROM Version;
