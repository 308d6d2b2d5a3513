-- No schema change from 1.0.0.10 to 1.0.0.11.
SELECT COUNT(*) FROM Version;
